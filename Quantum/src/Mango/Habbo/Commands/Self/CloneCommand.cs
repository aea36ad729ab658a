/*
 * A chat command that clones the caller's current room for the client named in the first argument,
 * then reports the elapsed milliseconds and the new room's id to the caller. If the target cannot
 * be resolved, it sends an error and stops before any cloning.
 */
using System;
using Quantum.Commands;
using MangoEnvironment = Quantum.QuantumEnvironment;
using Room = FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP;
using RoomData = FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.BCCHCPIAENHOKHJCLIIKCKKJMNCJDGKDOJJI;

namespace Mango.Habbo.Commands.Self
{
    internal class CloneCommand : IChatCommand
    {
        public string PermissionRequired
        {
            get { return "command_cloneroom"; }
        }

        public string Parameters
        {
            get { return "%targetuser%"; }
        }

        public string Description
        {
            get { return "[DEVELOPER ONLY]"; }
        }

        public void Execute(GameClient session, Room room, string[] parameters)
        {
            // Index 0 is skipped, so the target name comes from index 1; with no such element the
            // target is null and the check below rejects it.
            GameClient target = parameters.Length > 1 ? MangoEnvironment.GetGame().GetClientManager().HJOONGDCEBFPDIDDKKAINECCFBIOIJEJOOAL(parameters[1]) : null;
            if (target == null || target.GetHabbo() == null)
            {
                session.BGKFNFBONJIHGNILILHHGMIDMPEJKIKGAHJB("Target is null", 1);
                return;
            }

            // Wall-clock readings bracket only the CloneRoom call, so the reported time covers
            // just the copy.
            DateTime start = DateTime.Now;
            RoomData clonedRoom = MangoEnvironment.GetGame().GetRoomManager().CloneRoom(target, room.RoomId);
            TimeSpan elapsed = DateTime.Now - start;

            session.BGKFNFBONJIHGNILILHHGMIDMPEJKIKGAHJB("Clone done, took " + elapsed.TotalMilliseconds + "ms to complete", 0);
            session.BGKFNFBONJIHGNILILHHGMIDMPEJKIKGAHJB("New room id is " + clonedRoom.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO, 1);
        }
    }
}
