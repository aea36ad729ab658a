using System;
using System.Collections.Concurrent;

namespace WiredEffects
{
    internal partial class GiveBadgeBox : Wired.IWiredItem
    {
        public Rooms.Room Instance { get; set; }

        public Items.Item Item { get; set; }

        public Wired.WiredBoxType Type
        {
            get { return Wired.WiredBoxType.EffectGiveUserBadge; }
        }

        public ConcurrentDictionary<int, Items.Item> SetItems { get; set; }

        public string StringData { get; set; }

        public bool IsTrigger
        {
            get { return false; }
        }

        public bool IsEffect
        {
            get { return true; }
        }

        public bool BoolData { get; set; }

        public string ItemsData { get; set; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public GiveBadgeBox(Rooms.Room instance, Items.Item item)
        {
            InitializeRuntime();
            RegisterInstance(this);
            Instance = instance;
            Item = item;
            SetItems = new ConcurrentDictionary<int, Items.Item>();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void HandleSave(Incoming.ClientPacket packet)
        {
            ReadInt(packet);
            string data = (string)ReadString(packet);
            StringData = data;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool Execute(params object[] Params)
        {
            if (Params == null || Params.Length == 0)
            {
                return false;
            }

            Users.Habbo player = (Users.Habbo)Params[0];
            if (player == null)
            {
                return false;
            }

            if (player.GetClient() == null)
            {
                return false;
            }

            Rooms.RoomUser user = ((Rooms.RoomUserManager)GetRoomUserManager(GetCurrentRoom(player))).GetRoomUserByHabbo(player.Id);
            if (user == null)
            {
                return false;
            }

            if (string.IsNullOrEmpty(StringData))
            {
                return false;
            }

            if (((Badges.BadgeManager)GetBadgeManager(Main.QuantumEnvironment.GetGame())).IsRestricted(StringData))
            {
                ((Moderation.ModerationManager)GetModerationManager(Main.QuantumEnvironment.GetGame())).LogAction(player, " Wired con placa " + Params[1]);
                return false;
            }

            if (((Inventory.BadgeComponent)GetBadgeComponent(player)).HasBadge(StringData))
            {
                SendPacket(player.GetClient(), new Composers.WhisperComposer(user.VirtualId, "Ups, Alparecer ya tienes esa placa.", 0, 1));
                return true;
            }

            player.GetBadgeComponent().GiveBadge(StringData, true, (GameClients.GameClient)GetClient(player), true);
            return true;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void InitializeRuntime()
        {
            Protection.RuntimeHelper.Initialize();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int ReadInt(object packet)
        {
            return ((Incoming.ClientPacket)packet).PopInt();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ReadString(object packet)
        {
            return ((Incoming.ClientPacket)packet).PopString();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCurrentRoom(object habbo)
        {
            return ((Users.Habbo)habbo).CurrentRoom;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetRoomUserManager(object room)
        {
            return ((Rooms.Room)room).GetRoomUserManager();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetBadgeManager(object game)
        {
            return ((Core.Game)game).GetBadgeManager();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetModerationManager(object game)
        {
            return ((Core.Game)game).GetModerationManager();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetBadgeComponent(object habbo)
        {
            return ((Users.Habbo)habbo).GetBadgeComponent();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetClient(object habbo)
        {
            return ((Users.Habbo)habbo).GetClient();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SendPacket(object client, object packet)
        {
            ((GameClients.GameClient)client).SendPacket((Outgoing.ServerPacket)packet);
        }
    }
}
