using System.Runtime.CompilerServices;
using Quantum.Communication.Packets;
using Quantum.Communication.Packets.Incoming;
using Quantum.Core;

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
			Quantum.Runtime.RuntimeGuard.Initialize();
		}

		/// <summary>
		/// The per-instance hook the constructor calls; the handler holds no state, so it needs
		/// nothing from it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AttachInstance(object instance)
		{
		}
	}
}
