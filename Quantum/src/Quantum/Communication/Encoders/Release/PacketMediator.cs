/*
 * Routes each incoming client message to a parser object and runs it for the session, containing
 * any failure by logging it and notifying the client. ProcessMessages looks up the header in the
 * session's per-revision packet table, and falls back to the shared EventsBlackList dictionary
 * when the table entry has no parser of its own. TryGetReleaseClass hands out one per-revision
 * object from the ReleaseClass dictionary, building it through CreateReleaseClass on first request
 * and caching it under a lock. The two Register methods fill EventsBlackList. EnablePacketRank
 * switches off all parser execution.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Quantum.Communication.Encoders.Release
{
    public sealed partial class PacketMediator
    {
        private static readonly log4net.ILog log = log4net.LogManager.GetLogger("Quantum.Core");
        /// <summary>
        /// Packet ids that are still dispatched when the session has no Habbo yet; every other
        /// known packet is silently dropped in that state.
        /// </summary>
        private readonly ClientPacketId[] ClientPacketBlackList;
        /// <summary>
        /// Shared parser instances keyed by packet id, used when a revision's packet entry carries
        /// no parser of its own.
        /// </summary>
        private readonly Dictionary<ClientPacketId, AbstractMessageParser> EventsBlackList;
        /// <summary>
        /// A key must already be present for TryGetReleaseClass to accept a revision; a null value
        /// marks an object that has not been built yet.
        /// </summary>
        private readonly Dictionary<CompatibleRevision, IReleaseClass> ReleaseClass;
        /// <summary>
        /// Once true, ProcessMessages still resolves packets but invokes no parser; no method here
        /// sets it back to false.
        /// </summary>
        private bool _PacketRank;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void ProcessMessages(GameClient session, ClientMessage message)
        {
            short header = message.Id;
            AbstractMessageParser packetToExec = null;

            // Id 4000 skips the session's revision table entirely, so it resolves even before a
            // release class is attached to the session.
            if (message.Id == 4000)
            {
                packetToExec = IReleaseClass(ClientPacketId.ReleaseVersionEvent);
            }
            else
            {
                ClientPacketInfo packet;
                if (session.ReleaseClass.TryGetPacket(header, out packet))
                {
                    if (session.GetHabbo() == null && !ClientPacketBlackList.Contains(packet.PacketId))
                        return;

                    // A parser stored on the packet entry takes priority over the shared
                    // dictionary.
                    packetToExec = packet.Parser ?? IReleaseClass(packet.PacketId);
                }
                else if (DebugSettings.Packets.LogUnhandled)
                {
                    log.Info(string.Format("{0} [{1}]", message.ToString(), session.GetConnection().ToString()));
                }
            }

            try
            {
                // A null parser (unknown header, or an id missing from EventsBlackList) is skipped
                // without error.
                if (!this._PacketRank && packetToExec != null)
                    packetToExec.MessageEvent(session, message);
            }
            catch (Exception ex)
            {
                // Any parser exception is logged and reported to the client with the message id
                // and exception text, so one bad packet does not propagate to the caller.
                ExceptionLogger.LogPacketException(session, message.ToString(), ex.ToString());
                session.SendNotification("Ocurrió un error en el servidor\nSi este error sigue ocurriendo, envia captura de este error al equipo administrativo para su posible correción.\n\n[SERVER] #" +
                    message.Id + " e: " + ex.Message);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal AbstractMessageParser IReleaseClass(ClientPacketId packetId)
        {
            try
            {
                // The indexer throws KeyNotFoundException for an unregistered id; the catch turns
                // that into null, which ProcessMessages treats as nothing to run.
                return EventsBlackList[packetId];
            }
            catch
            {
                return null;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void EnablePacketRank()
        {
            this._PacketRank = true;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public IReleaseClass TryGetReleaseClass(CompatibleRevision ClientRelease)
        {
            Dictionary<CompatibleRevision, IReleaseClass> __SingletonReulstCache = ReleaseClass;

            // Holding the dictionary's lock across check, create and store ensures concurrent
            // callers for the same revision get one shared instance.
            lock (__SingletonReulstCache)
            {
                IReleaseClass result;

                // Revisions never put in the dictionary are rejected here rather than created on
                // demand.
                if (!__SingletonReulstCache.TryGetValue(ClientRelease, out result))
                    throw new ArgumentOutOfRangeException("Version not defined");

                if (result == null)
                {
                    result = CreateReleaseClass(ClientRelease);
                    // A revision with no case in CreateReleaseClass yields null, which is turned
                    // into an exception instead of being cached.
                    __SingletonReulstCache[ClientRelease] = result ?? throw new System.MissingMemberException("Fail to get release class");
                }

                return result;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private IReleaseClass CreateReleaseClass(CompatibleRevision client)
        {
            // Counts all entries, including null placeholders; with two revisions registered, each
            // Inbound is constructed with 2.
            int count = this.ReleaseClass == null ? 0 : this.ReleaseClass.Count;

            switch (client)
            {
                case CompatibleRevision.PRODUCTION_10602014163215: return new Cyprus.Inbound(count);
                case CompatibleRevision.PRODUCTION_201611291003_338511768: return new Nitro.Inbound(count);
            }
            // Reached for any revision without a case above.
            return null;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void RegisterInboundEvents()
        {
            // Dictionary.Add throws on a duplicate key, so each Register method can run only once
            // per instance, and the two must not register the same id.
            EventsBlackList.Add(ClientPacketId.ReleaseVersionEvent, new Releases.PRODUCTION_201611291003_338511768.Inbound.ReleaseVersionEvent());
            EventsBlackList.Add(ClientPacketId.GetBuildersClubMembershipDataMessageEvent, new Releases.PRODUCTION_201611291003_338511768.Inbound.GetBuildersClubMembershipDataEvent());
            EventsBlackList.Add(ClientPacketId.GetProductDataEventPacketEvent, new Releases.PRODUCTION_201611291003_338511768.Inbound.GetProductDataEvent());
            EventsBlackList.Add(ClientPacketId.GetRecyclerRewardsMessageEvent, new Releases.PRODUCTION_201611291003_338511768.Inbound.GetRecyclerRewardsEvent());
            EventsBlackList.Add(ClientPacketId.GetCraftableProductEvent, new Releases.PRODUCTION_201611291003_338511768.Inbound.GetCraftableProductEvent());
            EventsBlackList.Add(ClientPacketId.CraftingMessageEvent, new Releases.PRODUCTION_201611291003_338511768.Inbound.CraftingEvent());
            EventsBlackList.Add(ClientPacketId.RedeemCraftingPrizeMessageEvent, new Releases.PRODUCTION_201611291003_338511768.Inbound.RedeemCraftingPrizeEvent());
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void RegisterLegacyEvents()
        {
            // These parsers come from the older release namespace but share the same dictionary as
            // the newer ones above.
            EventsBlackList.Add(ClientPacketId.ClubGiftInfoEvent, new Releases.PRODUCTION_10602014163215.Inbound.ClubGiftInfoEvent());
            EventsBlackList.Add(ClientPacketId.SendRoomCamPictureEvent, new Releases.PRODUCTION_10602014163215.Inbound.SendRoomCamPictureEvent());
            EventsBlackList.Add(ClientPacketId.SendRoomCamPictureEvent2, new Releases.PRODUCTION_10602014163215.Inbound.SendRoomCamThumbnailEvent());
            EventsBlackList.Add(ClientPacketId.PublishRoomCamPictureEvent, new Releases.PRODUCTION_10602014163215.Inbound.PublishRoomCamPictureEvent());
            EventsBlackList.Add(ClientPacketId.ClubGiftSelectedMessageEvent, new Releases.PRODUCTION_10602014163215.Inbound.ClubGiftSelectedEvent());
            EventsBlackList.Add(ClientPacketId.ClubCenterInViewMessage, new Releases.PRODUCTION_10602014163215.Inbound.ClubCenterInViewEvent());
            EventsBlackList.Add(ClientPacketId.BuyRoomCamPictureEvent, new Releases.PRODUCTION_10602014163215.Inbound.BuyRoomCamPictureEvent());
            EventsBlackList.Add(ClientPacketId.RequestBadgeEquipHistoryMessageEvent, new Releases.PRODUCTION_10602014163215.Inbound.RequestBadgeEquipHistoryEvent());
            EventsBlackList.Add(ClientPacketId.ClubGiftLockedMessageEvent, new Releases.PRODUCTION_10602014163215.Inbound.ClubGiftLockedEvent());
            EventsBlackList.Add(ClientPacketId.SendMsgEvent, new Releases.PRODUCTION_10602014163215.Inbound.SendMsgEvent());
        }
    }
}
