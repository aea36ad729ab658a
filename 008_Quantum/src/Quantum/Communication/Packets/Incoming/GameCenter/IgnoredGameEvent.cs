using System.Runtime.CompilerServices;
using Quantum.Communication.Packets;
using Quantum.Communication.Packets.Incoming;
using Quantum.Core;
using Quantum.HabboHotel.GameClients;

namespace Quantum.Communication.Packets.Incoming.GameCenter
{
    partial class IgnoredGameEvent : IPacketEvent
    {
		/// <summary>
		/// The request is accepted and dropped: nothing is read and nothing is sent back.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Parse(GameClient session, ClientPacket packet)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public IgnoredGameEvent()
		{
			InitializeModule();
			AttachInstance(this);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void InitializeModule()
		{
			ModuleInitializer.Initialize();
		}
	}
}
