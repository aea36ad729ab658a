/*
 * Answers a club member's request by sending back one randomly picked video, reusing the handler
 * id the request came in with. Non-members get no reply, and an empty video list gets a
 * notification.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace Quantum.Communication.Packets.Incoming.Users
{
    internal class ClubStatusListener : AbstractListener
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void HandleListener(Subscriber e, ClientMessage m)
        {
            if (!e.GetHabbo().HasClubMembership())
            {
                return;
            }

            if (QuantumEnvironment.GetGame().GetVideoManager().GetVideos().Count == 0)
            {
                e.SendNotification("Oh, it looks like the hotel manager haven't added any videos for you to watch! :(");
                return;
            }

            int handlerId = m.HandlerId;
            Videos.Video video = null;
            // RandomValues never ends by itself, so Take(1) is what stops it after one pick and
            // the loop runs at most once.
            foreach (Videos.Video randomVideo in RandomValues(QuantumEnvironment.GetGame().GetVideoManager().Videos).Take(1))
            {
                video = randomVideo;
            }

            if (video == null)
            {
                e.SendNotification("Oh, it looks like their was a problem getting the video.");
                return;
            }

            // The reply carries the request's own handler id.
            e.Send(new ServerMessage(handlerId, video.Serialize()));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public IEnumerable<TValue> RandomValues<TKey, TValue>(IDictionary<TKey, TValue> dict)
        {
            Random random = new Random();
            // The values are copied into a list once so they can be read by index.
            List<TValue> values = dict.Values.ToList();
            int size = dict.Count;
            // This yields values forever, so callers must bound it, as Take does above.
            // Random.Next(size) returns 0 to size-1, so with three videos the index is 0, 1 or 2.
            while (true)
            {
                yield return values[random.Next(size)];
            }
        }
    }
}
