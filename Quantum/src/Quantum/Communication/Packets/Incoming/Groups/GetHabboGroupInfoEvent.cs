namespace Quantum.Communication.Packets.Incoming.Groups
{
    using Quantum.Core;
    using Quantum.Communication.Packets;
    using Quantum.Communication.Packets.Incoming;
    using Group = MNKJBDBGNLLLMOINDNAJMKDLDJHNABLELCCE.HICHEDPBFCJNFDIELFMDMIKPOEIOMLMEABNM;
    using System.Runtime.CompilerServices;

    internal class GetHabboGroupInfoEvent : IPacketEvent
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public GetHabboGroupInfoEvent()
        {
            Quantum.Runtime.RuntimeGuard.Initialize();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Parse(GameClient session, ClientPacket packet)
        {
            // Details go out only for the player's favourite group. With no such group, nothing is
            // sent.
            HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC().CNEILKLFANGABFJGNGIJFOADHLMBMHNOPLED().PJHMLGECOGOKHOEGIOEMNNLNELHBHNFMKJKG(session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().KOJFDPGDPFPLHBDGNOMLFOKMMGGFCIFKHJBA().GetFavouriteGroupId(), out Group group);
            if (group == null)
            {
                return;
            }

            // The groups module keeps each group's members current as they change, so there is
            // nothing of the user's groups to refresh before the info is composed.
            session.SendPacket(new HHNCDABIJELJEAGJMHFHOPBFCAGGBBJBFFHO.JBLDPIOIPFNOKAPPOMCKADPCEPALJMKCAJMM(group, session, false));
        }
    }
}
