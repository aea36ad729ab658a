/*
 * Handles a user's feedback on a guide session by reading one boolean. If the
 * IBEBLJAKCKLBFJIIFJCMCAPBHPMLKKPCILKG field is set on the object that
 * session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO() returns, the sender is awarded
 * ACH_GuideFeedbackGiver. On a positive answer, the guide named in that field is also awarded
 * ACH_GuideRecommendation, and the field is then cleared. A GuideSessionDetachedComposer(0) goes
 * back to the sender in every case.
 */
using log4net;
using MySql.Data.MySqlClient;
using Quantum.Core;
using Quantum.Communication.Packets;
using Quantum.Communication.Packets.Incoming;
using Quantum.Communication.Packets.Outgoing.Help.Helpers;


namespace Quantum.Communication.Packets.Incoming.Help.Helpers
{
	internal partial class GuideRecommendHelperEvent : IPacketEvent
	{
		public void Parse(GameClient session, ClientPacket packet)
		{
			bool recommend = packet.PopBoolean();

            if (session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().IBEBLJAKCKLBFJIIFJCMCAPBHPMLKKPCILKG != null)
            {
                // Awarded for positive and negative feedback alike, as long as the field checked
                // above is set.
                QuantumEnvironment.GetGame().GetAchievementManager().FLLOGAOOHFGPOHJDPODCKFKDBGCJIOEAJHBC(session, "ACH_GuideFeedbackGiver", 1, false);

                if (recommend)
                {
                    // Finds the guide's client by the id of the Guide held in that field. The
                    // lookup can return null, and then only the guide's award is skipped.
                    GameClient guide = QuantumEnvironment.GetGame().GetClientManager().EEMHHEPCIECJEFJEFICENNFAEGOKDELGNPLC(session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().IBEBLJAKCKLBFJIIFJCMCAPBHPMLKKPCILKG.Guide.GetId());
                    if (guide != null)
                    {
                        QuantumEnvironment.GetGame().GetAchievementManager().FLLOGAOOHFGPOHJDPODCKFKDBGCJIOEAJHBC(guide, "ACH_GuideRecommendation", 1, false);
                    }

                    // Cleared only after a positive recommendation. After negative feedback the
                    // field keeps its value.
                    session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().IBEBLJAKCKLBFJIIFJCMCAPBHPMLKKPCILKG = null;
                }
            }

            // Sent whether or not the field was set, so the sender always gets this reply.
            session.SendPacket(new GuideSessionDetachedComposer(0));
        }

		public GuideRecommendHelperEvent()
		{
			EnsureRuntime();
			Initialize(this);
		}

		internal static void EnsureRuntime()
		{
			Quantum.Runtime.RuntimeGuard.Initialize();
		}

		/// <summary>
		/// The per-instance hook the constructor calls; the handler holds no state, so it needs
		/// nothing from it.
		/// </summary>
		internal static void Initialize(object instance)
		{
		}
	}
}
