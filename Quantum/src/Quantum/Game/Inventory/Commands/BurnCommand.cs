/*
 * Runs a chat command aimed at another user in the caller's room, named by the command's argument.
 * Execute runs its checks in a fixed order and stops at the first failed check, telling the caller
 * why. On success it sets a five-second cooldown, calls NBNLGAOELHPDOFIFOFFGILPAJOLGLJLGEHJM with
 * 25 on the target, and sends two room chat messages. It then starts ResetEffect, which passes 0
 * to the target seven seconds later.
 */
using System;
using System.Threading.Tasks;
using Quantum.Commands;
using ChatComposer = NDFGBLPMEEBGAKCPAKCENFKEJKCFALIPLHPH.OLLMFDFLHGIBPGOJKBFLPNDAINMNELFAGMHA;
using PlusEnvironment = Quantum.QuantumEnvironment;
using Room = FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP;
using RoomUser = FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI;
using TEAM = EOAKPIBCOMDOLHIJAJKOHMBOINEKGNOOMDFI.IJMBNBKGMBPKNOBGJBBLGLIKGIFAPDBJJOLP;

namespace Quantum.Game.Inventory.Commands
{
    internal class BurnCommand : IChatCommand
    {
        public string PermissionRequired { get; } = "command_restricted_burn";
        public string Parameters { get; } = "%usuario%";
        public string Description { get; } = "'Quemar' a un usuario";

        public void Execute(GameClient Session, Room Room, string[] Params)
        {
            // The name is read from Params[1], so a single element means no name was given.
            if (Params.Length == 1)
            {
                Session.BGKFNFBONJIHGNILILHHGMIDMPEJKIKGAHJB("Escribe el nombre de tu victima", 0);
                return;
            }

            GameClient TargetClient = PlusEnvironment.GetGame().GetClientManager().HJOONGDCEBFPDIDDKKAINECCFBIOIJEJOOAL(Params[1]);
            if (TargetClient == null)
            {
                Session.BGKFNFBONJIHGNILILHHGMIDMPEJKIKGAHJB("¡Oops! Probablemente el usuario no se encuentre en linea.", 1);
                return;
            }

            // The lookup is by user id within this room only, so a user who is online but
            // elsewhere gets the not-in-room message.
            RoomUser TargetUser = Room.GetRoomUserManager().LKLGBIPPNHMCHDBALIHLPGFCIFFGLALCGEJP(TargetClient.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().GetId());
            if (TargetUser == null)
            {
                Session.BGKFNFBONJIHGNILILHHGMIDMPEJKIKGAHJB("¡Oops! El usuario no está en la sala.", 1);
                return;
            }

            if (TargetUser.CNPAHOOGHMBGOPGMMAHDJOBGKLBKHFKCEBDH.ContainsKey("lay"))
            {
                Session.BGKFNFBONJIHGNILILHHGMIDMPEJKIKGAHJB("Creo que debería esperar a que este levantado...", 0);
                return;
            }

            // Any PetId from 0 upward rejects the target.
            if (TargetUser.GetClient().FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().PetId > -1)
            {
                Session.BGKFNFBONJIHGNILILHHGMIDMPEJKIKGAHJB("Dile NO al maltrato animal.", 1);
                return;
            }

            if (TargetUser.IKFPOOOEGOEDBOLBABENOMHBMGHMOOENBIIL() || TargetUser.NOGBPEFHJGIDOPCMMKENEIHNCGKEBELPDOLL != TEAM.None)
            {
                Session.BGKFNFBONJIHGNILILHHGMIDMPEJKIKGAHJB("No puedes hacer eso ahora mismo con este usuario.", 1);
                return;
            }

            RoomUser ThisUser = Room.GetRoomUserManager().LKLGBIPPNHMCHDBALIHLPGFCIFFGLALCGEJP(Session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().GetId());
            // Ends with no message if the caller is not found in this room.
            if (ThisUser == null)
                return;

            // Compared against Unix seconds. For example, a success at 1000 stores 1005, so a
            // retry at 1004 is rejected and one at 1005 passes.
            if (Session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().CommandCooldown > PlusEnvironment.GetUnixTimestamp())
            {
                Session.BGKFNFBONJIHGNILILHHGMIDMPEJKIKGAHJB("Estás haciendo acciones demasiado rápido, despacio.", 1);
                return;
            }

            // Each of the two compared fields may differ by at most 1. Differences of 1 and 1
            // pass, while 2 and 0 fail.
            if (Math.Abs(TargetUser.NFJMHEEANDGIPKONFDCPGPLGMNNNIGFPBJJK - ThisUser.NFJMHEEANDGIPKONFDCPGPLGMNNNIGFPBJJK) > 1 || Math.Abs(TargetUser.JAEEEHGCDNKDGMNKAMMOECALDLIFBGDPCIKJ - ThisUser.JAEEEHGCDNKDGMNKAMMOECALDLIFBGDPCIKJ) > 1)
            {
                Session.BGKFNFBONJIHGNILILHHGMIDMPEJKIKGAHJB("¡Oops! " + Params[1] + " está muy lejos de ti (8).", 1);
                return;
            }

            // The cooldown is set only after every check has passed, so rejected attempts do not
            // extend it.
            Session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().CommandCooldown = PlusEnvironment.GetUnixTimestamp() + 5;
            TargetUser.NBNLGAOELHPDOFIFOFFGILPAJOLGLJLGEHJM(25);

            // When callers name themselves, both lookups return the same user. That user then gets
            // only the 25 and the self-directed message.
            if (TargetUser == ThisUser)
            {
                // The opening phrase depends on whether JKOCFGHDALEMDFBPLJIAIEPKOHBCKIOGNIFC
                // returns 5.
                Room.SendMessage(new ChatComposer(ThisUser.MBCODCPICBKHMCHBMOHOBGKDIOLLBOFCPHOJ, "* " + (ThisUser.JKOCFGHDALEMDFBPLJIAIEPKOHBCKIOGNIFC() == 5 ? "Usa su antorcha" : "Enciende una antorcha") + " y se prende fuego a si mismo *", 0, ThisUser.OIAHOKEGPGAHDLHGKMBEHDKEJCDGBFGJKKKA), false);
            }
            else
            {
                ThisUser.NBNLGAOELHPDOFIFOFFGILPAJOLGLJLGEHJM(5);
                Room.SendMessage(new ChatComposer(ThisUser.MBCODCPICBKHMCHBMOHOBGKDIOLLBOFCPHOJ, "* " + (ThisUser.JKOCFGHDALEMDFBPLJIAIEPKOHBCKIOGNIFC() == 5 ? "Usa su antorcha" : "Enciende una antorcha") + " y prende fuego a " + Params[1] + "*", Session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().GetEmotionForUser(TargetUser.CIMIDJMENKHLFFCIAMKPDKPHMHGFOCPHNJFP, true), ThisUser.OIAHOKEGPGAHDLHGKMBEHDKEJCDGBFGJKKKA), false);
            }

            Room.SendMessage(new ChatComposer(TargetUser.MBCODCPICBKHMCHBMOHOBGKDIOLLBOFCPHOJ, "*¡OH NO! ME QUEMO ¡AYUDAAA!*", 4, 22), false);
            // This is not awaited. ResetEffect returns at its first await, so Execute finishes at
            // once and the reset happens later.
            ResetEffect(TargetUser);
        }

        #region Action Methods
        /// <summary>
        /// Runs as async void, so no caller waits for it or sees its exceptions.
        /// </summary>
        private static async void ResetEffect(RoomUser User)
        {
            // After 7000 ms, 0 is passed to the same user object that was captured when the
            // command ran.
            await Task.Delay(7000);
            if (User != null)
                User.NBNLGAOELHPDOFIFOFFGILPAJOLGLJLGEHJM(0);
        }
        #endregion
    }
}
