using System;
using System.Threading.Tasks;
using Quantum.Communication.Packets.Outgoing.Rooms.Chat;
using Quantum.HabboHotel.GameClients;
using Quantum.HabboHotel.Rooms;
using Quantum.HabboHotel.Rooms.Chat.Commands;
using Quantum.HabboHotel.Rooms.Games.Teams;

namespace Quantum.Game.Inventory.Commands
{
    internal class BurnCommand : IChatCommand
    {
        public string PermissionRequired { get; } = "command_restricted_burn";
        public string Parameters { get; } = "%usuario%";
        public string Description { get; } = "'Quemar' a un usuario";

        public void Execute(GameClient Session, Room Room, string[] Params)
        {
            // Only a missing name is rejected here. Any arguments after Params[1] are ignored.
            if (Params.Length == 1)
            {
                Session.SendWhisper("Escribe el nombre de tu victima", 0);
                return;
            }

            GameClient TargetClient = PlusEnvironment.GetGame().GetClientManager().GetClientByUsername(Params[1]);
            if (TargetClient == null)
            {
                Session.SendWhisper("¡Oops! Probablemente el usuario no se encuentre en linea.", 1);
                return;
            }

            RoomUser TargetUser = Room.GetRoomUserManager().GetRoomUserByHabbo(TargetClient.GetHabbo().Id);
            if (TargetUser == null)
            {
                Session.SendWhisper("¡Oops! El usuario no está en la sala.", 1);
                return;
            }

            if (TargetUser.Statusses.ContainsKey("lay"))
            {
                Session.SendWhisper("Creo que debería esperar a que este levantado...", 0);
                return;
            }

            if (TargetUser.GetClient().GetHabbo().PetId > -1)
            {
                Session.SendWhisper("Dile NO al maltrato animal.", 1);
                return;
            }

            if (TargetUser.IsTrading || TargetUser.Team != TEAM.NONE)
            {
                Session.SendWhisper("No puedes hacer eso ahora mismo con este usuario.", 1);
                return;
            }

            RoomUser ThisUser = Room.GetRoomUserManager().GetRoomUserByHabbo(Session.GetHabbo().Id);
            if (ThisUser == null)
                return;

            if (Session.GetHabbo().CommandCooldown > PlusEnvironment.GetUnixTimestamp())
            {
                Session.SendWhisper("Estás haciendo acciones demasiado rápido, despacio.", 1);
                return;
            }

            // Chebyshev distance: all eight surrounding tiles count as adjacent. For example,
            // (3,4) to (4,5) passes, while (3,4) to (5,4) fails.
            if (Math.Abs(TargetUser.X - ThisUser.X) > 1 || Math.Abs(TargetUser.Y - ThisUser.Y) > 1)
            {
                Session.SendWhisper("¡Oops! " + Params[1] + " está muy lejos de ti (8).", 1);
                return;
            }

            // The cooldown is set only after every check passes, so rejected attempts don't start
            // a wait.
            Session.GetHabbo().CommandCooldown = PlusEnvironment.GetUnixTimestamp() + 5;
            TargetUser.ApplyEffect(25);

            if (TargetUser == ThisUser)
            {
                // Self-burn checks CurrentEffect after effect 25 was just applied to this same
                // user, so the torch wording depends on what ApplyEffect leaves in CurrentEffect.
                Room.SendPacket(new ChatComposer(ThisUser.VirtualId, "* " + (ThisUser.CurrentEffect == 5 ? "Usa su antorcha" : "Enciende una antorcha") + " y se prende fuego a si mismo *", 0, ThisUser.LastBubble), false);
            }
            else
            {
                // Effect 5 is applied before the chat line is built, so the ternary below always
                // reads 5 here and picks "Usa su antorcha".
                ThisUser.ApplyEffect(5);
                Room.SendPacket(new ChatComposer(ThisUser.VirtualId, "* " + (ThisUser.CurrentEffect == 5 ? "Usa su antorcha" : "Enciende una antorcha") + " y prende fuego a " + Params[1] + "*", Session.GetHabbo().GetEmotionForUser(TargetUser.UserId, true), ThisUser.LastBubble), false);
            }

            Room.SendPacket(new ChatComposer(TargetUser.VirtualId, "*¡OH NO! ME QUEMO ¡AYUDAAA!*", 4, 22), false);
            ResetEffect(TargetUser);
        }

        #region Action Methods
        /// <summary>
        /// Fire-and-forget via async void: Execute returns at once and the effect clears about 7
        /// seconds later. An exception thrown after the delay is not caught here.
        /// </summary>
        private static async void ResetEffect(RoomUser User)
        {
            // The 7000 ms delay outlasts the 5-second cooldown, so a new burn can start before the
            // previous one's reset clears the effect early.
            await Task.Delay(7000);
            if (User != null)
                User.ApplyEffect(0);
        }
        #endregion
    }
}
