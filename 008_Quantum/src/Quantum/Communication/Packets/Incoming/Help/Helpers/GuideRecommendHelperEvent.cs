using log4net;
using MySql.Data.MySqlClient;
using Quantum.Core;
using Quantum.Communication.Packets;
using Quantum.Communication.Packets.Incoming;
using Quantum.Communication.Packets.Outgoing.Help.Helpers;
using Quantum.HabboHotel.GameClients;


namespace Quantum.Communication.Packets.Incoming.Help.Helpers
{
	internal partial class GuideRecommendHelperEvent : IPacketEvent
	{
		/// <summary>
		/// Records the player's feedback on the guide: every answer counts toward the giver
		/// achievement, and only a positive one credits the guide.
		/// </summary>
		public void Parse(GameClient session, ClientPacket packet)
		{
			bool recommend = packet.PopBoolean();

            if (session.GetHabbo().GetGuideSession() != null)
            {
                QuantumEnvironment.GetGame().GetAchievementManager().ProgressAchievement(session, "ACH_GuideFeedbackGiver", 1, false);

                if (recommend)
                {
                    // The guide may have gone offline; the recommendation achievement is then
                    // skipped, but the session is still cleared.
                    GameClient guide = QuantumEnvironment.GetGame().GetClientManager().GetClientByUserId(session.GetHabbo().GetGuideSession().GuideId);
                    if (guide != null)
                    {
                        QuantumEnvironment.GetGame().GetAchievementManager().ProgressAchievement(guide, "ACH_GuideRecommendation", 1, false);
                    }

                    // The session is cleared only on a positive recommendation; a negative answer
                    // leaves it attached.
                    session.GetHabbo().SetGuideSession(null);
                }
            }

            // Sent even without a session, so the client always gets the detached reply.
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
	}
}
