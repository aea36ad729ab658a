/*
 * Matches users who ask for help with guides who are online. Guides are kept in a dictionary keyed
 * by user id, and those who are free also wait in a first-in, first-out queue, so being in the
 * queue is what marks a guide as free. CreateRequest takes the next valid guide from the queue,
 * stores a HelpRequest keyed by the requester's id, and links the guide to it through
 * RequestUserId. AnswerRequest either starts the session or hands off to DeclineRequest, which
 * passes the request to the next free guide or fails it back to the requester. EndSession and
 * RemoveUser clear the link, dispose the request and put the guide back in the queue.
 */
using System;
using System.Collections.Generic;
using Quantum.Communication.Packets.Outgoing;
using Quantum.Communication.Packets.Outgoing.Help.Helpers;
using Quantum.Communication.Packets.Outgoing.Rooms.Notifications;
using Quantum.HabboHotel.GameClients;
using Quantum.HabboHotel.Users;

namespace Quantum.HabboHotel.Guides
{
    public class GuideManager
    {
        /// <summary>
        /// Every registered guide, keyed by user id; a busy guide stays here after its id has left
        /// the queue.
        /// </summary>
        private Dictionary<int, Guide> _guides;
        /// <summary>
        /// Open requests keyed by the requester's id, so CreateRequest refuses a second request
        /// from the same user.
        /// </summary>
        private Dictionary<int, HelpRequest> _requests;
        /// <summary>
        /// Free guides in arrival order; this can hold ids that are no longer in _guides, which
        /// TryGetAvailableGuide skips.
        /// </summary>
        private Queue<int> _guideQueue;
        /// <summary>
        /// Timeout given to each new HelpRequest and sent to clients in every attach packet.
        /// </summary>
        private static readonly int ResponseTimeout = 15;

        public GuideManager()
        {
            _guides = new Dictionary<int, Guide>();
            _requests = new Dictionary<int, HelpRequest>();
            _guideQueue = new Queue<int>();
        }

        /// <summary>
        /// Sends to every registered guide, whether busy or free, and skips any guide whose client
        /// is null.
        /// </summary>
        public void SendToGuides(ServerPacket packet)
        {
            lock (_guides)
            {
                foreach (Guide guide in _guides.Values)
                {
                    GameClient client = guide.GetClient();
                    if (client != null)
                    {
                        client.SendMessage(packet);
                    }
                }
            }
        }

        /// <summary>
        /// Registering the same user twice does nothing; a new guide goes straight into the free
        /// queue.
        /// </summary>
        public void AddGuide(Habbo habbo)
        {
            if (ContainsGuide(habbo.Id))
            {
                return;
            }

            lock (_guides)
            {
                _guides.Add(habbo.Id, new Guide(habbo.Id, habbo.Username, habbo.Look));
            }

            EnqueueGuide(habbo.Id);
        }

        /// <summary>
        /// The Contains check keeps each id in the queue at most once, so the many re-enqueue calls
        /// never give a guide extra turns.
        /// </summary>
        private void EnqueueGuide(int userId)
        {
            lock (_guideQueue)
            {
                if (!_guideQueue.Contains(userId))
                {
                    _guideQueue.Enqueue(userId);
                }
            }
        }

        /// <summary>
        /// Dequeues ids until one still has a _guides entry and drops the stale ones. For example,
        /// with queue [5, 9] after guide 5 was removed, 5 is dropped and guide 9 is returned. It
        /// returns false if the queue runs out first. The chosen guide leaves the queue and counts
        /// as busy until something enqueues it again.
        /// </summary>
        private bool TryGetAvailableGuide(out Guide guide)
        {
            guide = null;
            if (_guideQueue.Count == 0)
            {
                return false;
            }

            lock (_guideQueue)
            {
                int userId = _guideQueue.Dequeue();
                while (!_guides.TryGetValue(userId, out guide))
                {
                    if (_guideQueue.Count == 0)
                    {
                        break;
                    }

                    userId = _guideQueue.Dequeue();
                }
            }

            return guide != null;
        }

        /// <summary>
        /// Counts all registered guides, busy ones included.
        /// </summary>
        public int GuidesCount
        {
            get { return _guides.Count; }
        }

        public bool ContainsGuide(int userId)
        {
            return _guides.ContainsKey(userId);
        }

        /// <summary>
        /// Handles a user leaving, whether they are a guide or a requester.
        /// </summary>
        public void RemoveUser(Habbo habbo)
        {
            Guide guide;
            HelpRequest request;

            if (_guides.TryGetValue(habbo.Id, out guide))
            {
                // The user is a guide. Any linked request is removed and disposed, and its
                // requester is told with detach code 1. The guide's queued id, if any, stays in
                // the queue until TryGetAvailableGuide discards it.
                lock (_guides)
                {
                    if (guide.HasRequest() && _requests.TryGetValue(guide.RequestUserId, out request))
                    {
                        _requests.Remove(guide.RequestUserId);

                        GameClient requesterClient = request.Requester.GetClient();
                        if (requesterClient != null)
                        {
                            requesterClient.SendMessage(new OnGuideSessionDetachedComposer(1));
                        }

                        request.Dispose();
                    }

                    _guides.Remove(habbo.Id);
                }
                return;
            }

            // The user is a requester. Their assigned guide goes back into the queue, loses its
            // link and gets detach code 0.
            if (!_requests.TryGetValue(habbo.Id, out request))
            {
                return;
            }

            if (_guides.TryGetValue(request.GuideId, out guide))
            {
                EnqueueGuide(request.GuideId);
                guide.RequestUserId = -1;
                guide.GetClient().SendMessage(new OnGuideSessionDetachedComposer(0));
            }

            _requests.Remove(habbo.Id);
            request.Dispose();
        }

        /// <summary>
        /// Runs when a guide refuses the request linked to it, either through AnswerRequest or when
        /// called directly.
        /// </summary>
        public void DeclineRequest(int guideUserId)
        {
            Guide guide;
            if (!_guides.TryGetValue(guideUserId, out guide))
            {
                return;
            }

            HelpRequest request;
            if (!_requests.TryGetValue(guide.RequestUserId, out request))
            {
                return;
            }

            GameClient guideClient = guide.GetClient();
            if (guideClient != null)
            {
                guideClient.SendMessage(new OnGuideSessionDetachedComposer(0));
            }

            Guide nextGuide;
            // The same request moves to the next free guide: that guide gets the attach packet,
            // and GuideId is repointed to it.
            if (TryGetAvailableGuide(out nextGuide))
            {
                nextGuide.RequestUserId = guide.RequestUserId;
                nextGuide.GetClient().SendMessage(new OnGuideSessionAttachedComposer(true, request, ResponseTimeout));
                request.GuideId = nextGuide.UserId;
                guide.RequestUserId = -1;
            }
            else
            {
                // No other guide is free, so the request is dropped and the requester gets error
                // code 1.
                _requests.Remove(guide.RequestUserId);
                guide.RequestUserId = -1;
                request.Requester.GetClient().SendMessage(new OnGuideSessionErrorComposer(1));
                request.Dispose();

                // The broadcast happens only when more than one guide is registered.
                if (_guides.Keys.Count > 1)
                {
                    SendToGuides(new RoomNotificationComposer("linces_icon", "Solicitud rechazada por todos los Linces: '" + request.Message + "' de " + request.Requester.Username, "BUBBLE", "", ""));
                }
            }

            // The declining guide is put back only after the reassignment, so it cannot be picked
            // again for the request it just refused.
            EnqueueGuide(guide.UserId);
        }

        /// <summary>
        /// Only a guide with a linked request can answer; a refusal goes through DeclineRequest.
        /// </summary>
        public void AnswerRequest(GameClient session, bool accepted)
        {
            Guide guide;
            if (!_guides.TryGetValue(session.GetHabbo().Id, out guide))
            {
                return;
            }

            if (!guide.HasRequest())
            {
                return;
            }

            if (!accepted)
            {
                DeclineRequest(guide.UserId);
                return;
            }

            // HasRequest has passed, so RequestUserId is used as the key into _requests.
            HelpRequest request = _requests[guide.RequestUserId];
            request.Start();
            session.SendMessage(new OnGuideSessionStartedComposer(request.Requester, session.GetHabbo()));
            request.Requester.GetClient().SendMessage(new OnGuideSessionStartedComposer(request.Requester, session.GetHabbo()));

            // Starts a three-minute cooldown for the requester from the moment the guide accepts;
            // CreateRequest checks it.
            request.Requester.GuideCooldown = DateTime.Now.AddMinutes(3.0);
            QuantumEnvironment.GetGame().GetAchievementManager().ProgressAchievement(session, "ACH_GuideRequestHandler", 1, false);
        }

        /// <summary>
        /// Ends a session from either side. The guide gets end code 1 if resolved and 2 if not,
        /// while the requester always gets 1. When detach is set, both sides also get detach code
        /// 0.
        /// </summary>
        public void EndSession(HelpRequest request, bool resolved, bool detach = false)
        {
            if (request == null)
            {
                return;
            }

            Guide guide;
            // If the guide is still registered, its link is cleared and it goes back into the free
            // queue.
            if (_guides.TryGetValue(request.GuideId, out guide))
            {
                guide.RequestUserId = -1;
                EnqueueGuide(request.GuideId);

                GameClient guideClient = guide.GetClient();
                if (guideClient != null)
                {
                    guideClient.SendMessage(new OnGuideSessionEndedComposer(resolved ? 1 : 2));
                }

                if (detach)
                {
                    guideClient = guide.GetClient();
                    if (guideClient != null)
                    {
                        guideClient.SendMessage(new OnGuideSessionDetachedComposer(0));
                    }
                }
            }

            if (request.Requester != null)
            {
                GameClient requesterClient = request.Requester.GetClient();
                if (requesterClient != null)
                {
                    requesterClient.SendMessage(new OnGuideSessionEndedComposer(1));
                }

                if (detach)
                {
                    requesterClient = request.Requester.GetClient();
                    if (requesterClient != null)
                    {
                        requesterClient.SendMessage(new OnGuideSessionDetachedComposer(0));
                    }
                }

                // The request is removed by the requester's id, the same key CreateRequest used.
                _requests.Remove(request.Requester.Id);
            }

            request.Dispose();
        }

        /// <summary>
        /// For a guide with a link, this returns the linked request; otherwise it looks the id up
        /// as a requester and returns null if nothing is found.
        /// </summary>
        public HelpRequest GetRequest(int userId)
        {
            Guide guide;
            if (_guides.TryGetValue(userId, out guide) && guide.HasRequest())
            {
                return _requests[guide.RequestUserId];
            }

            HelpRequest request;
            _requests.TryGetValue(userId, out request);
            return request;
        }

        public bool CreateRequest(GameClient session, int type, string message)
        {
            HelpRequest existing;
            if (_requests.TryGetValue(session.GetHabbo().Id, out existing))
            {
                session.SendMessage(new GuideRequestStatusComposer(1, 1, existing.Type, false, existing.Message));
                return false;
            }

            // A guide who asks for help is turned away while busy, meaning absent from the queue.
            // A free guide is first removed as a guide, so it can never be matched with itself.
            if (_guides.ContainsKey(session.GetHabbo().Id))
            {
                if (!_guideQueue.Contains(session.GetHabbo().Id))
                {
                    session.SendMessage(new GuideRequestStatusComposer(1, 3, 0, true, "kk"));
                    return false;
                }

                RemoveUser(session.GetHabbo());
            }

            if (session.GetHabbo().GuideCooldown > DateTime.Now)
            {
                session.SendMessage(new OnGuideSessionErrorComposer(0));
                return false;
            }

            Guide guide;
            // When no guide is free, the requester is notified and staff are alerted.
            if (!TryGetAvailableGuide(out guide))
            {
                session.SendNotification("<b>¡Ups!</b> No hay ningún Lince disponible o todos están ocupados ahora mismo, ¡Intentalo más tarde!");
                session.SendMessage(new OnGuideSessionErrorComposer(0));
                QuantumEnvironment.GetGame().GetClientManager().StaffAlert(new RoomNotificationComposer("linces_icon", "Un caso de ayuda fue rechazado debido a que no hay Linces disponibles.", "BUBBLE", "", ""), 0, 8);
                return false;
            }

            // The request is recorded under the requester's id and linked to the chosen guide, and
            // both users store it.
            HelpRequest request = new HelpRequest(session.GetHabbo(), guide.UserId, ResponseTimeout, type, message);
            _requests.Add(session.GetHabbo().Id, request);

            guide.RequestUserId = session.GetHabbo().Id;
            session.GetHabbo().SetGuideRequest(request);
            guide.GetClient().GetHabbo().SetGuideRequest(request);

            // Both sides get an attach packet; only the guide's copy is flagged true.
            session.SendMessage(new OnGuideSessionAttachedComposer(false, request, ResponseTimeout));
            guide.GetClient().SendMessage(new OnGuideSessionAttachedComposer(true, request, ResponseTimeout));
            return true;
        }
    }
}
