using System;
using Quantum.Entities;

namespace Quantum.Transport
{
    /// <summary>
    /// A server pending change that replaces the frame (a refresh that resizes what the client
    /// sees), queued among the change sets under its sync time.
    /// </summary>
    public class ResizeRequest
    {
        public ResizeRequest(Frame frame, DateTime? timeStamp = null)
        {
            this.Resize = new FrameResize(new FrameResizeRequest(Guid.NewGuid(), frame), timeStamp);
        }

        public FrameResize Resize { get; }
    }

    public class FrameResize
    {
        public FrameResize(FrameResizeRequest request, DateTime? timeStamp)
        {
            this.Request = request;
            this.TimeStamp = timeStamp;
        }

        public FrameResizeRequest Request { get; }

        public DateTime? TimeStamp { get; }

        public Frame Frame => this.Request.Frame;
    }

    public class FrameResizeRequest
    {
        public FrameResizeRequest(Guid id, Frame frame)
        {
            this.Id = id;
            this.Frame = frame;
        }

        public Guid Id { get; }

        public Frame Frame { get; }
    }
}
