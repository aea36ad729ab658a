using Quantum.Core.Networking;
using Quantum.Habbo.Rooms;
using Quantum.Habbo.Rooms.Furni;
using Quantum.Habbo.Rooms.Furni.Interfaces;

namespace Quantum.Habbo.Commands.Items
{
    /// <summary>
    /// Sends the score stored in ExtraData to the clicking user; wired triggers, placing and
    /// removing have no effect.
    /// </summary>
    internal class HighScore : IFurniInteractorType
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void OnPlace(GameClient Session, Item Item)
        {
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void OnRemove(GameClient Session, Item Item)
        {
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void OnTrigger(GameClient Session, Item Item, int Request, bool HasRights)
        {
            if (Session == null || Session.GetHabbo() == null)
                return;

            if (Item == null)
                return;

            Room Room = Session.GetHabbo().CurrentRoom;
            if (Room == null)
                return;

            if (Room.GetRoomUserManager().GetRoomUserByHabbo(Session.GetHabbo().Id) == null)
                return;

            // ExtraData must hold at least one comma; otherwise the user is whispered an error and
            // nothing is sent.
            if (string.IsNullOrEmpty(Item.ExtraData) || !Item.ExtraData.Contains(","))
            {
                Session.SendWhisper("Error: No hay extradata", 1);
                return;
            }

            // The score is the text after the first comma, up to the next comma if there is one;
            // for example "a,120,b" gives "120". An empty second field, such as "a,", sends an
            // empty score.
            string Score = Item.ExtraData.Split(',')[1].ToString();
            Session.SendPacket(new HighscoreComposer(Score));
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void OnWiredTrigger(Item Item)
        {
        }
    }
}
