/*
 * Filters incoming plugin messages by tag and passes each accepted one down a chain of workers.
 * Handle first sets the worker manager's room to this worker's room, then runs the leading workers
 * in order. Next it hands the packet to the one child the manager selects, or to every child in
 * turn if none is selected. Any worker returning false stops the chain, and after each worker
 * succeeds the manager's room is set to that worker's room. Setup must be set before Handle runs,
 * because its Workers() is cast to WorkerManager.
 */
using Quantum.Habbo.Rooms;
using Quantum.Managers;
using Quantum.Messages;
using Quantum.Parsing;
using Quantum.Setup;
using Quantum.Workers;
using System.Collections.Concurrent;
using System.Collections.Generic;

namespace Quantum.Plugin
{
    class PluginWorker : IWorker
    {
        private BotSetup _stupId;
        private Room _rooma;
        private ConcurrentDictionary<int, Room> _roomas;
        private string _pluginTag;
        private bool _dvsc;
        private string _dvscMessage;

        public BotSetup Setup()
        {
            return _stupId;
        }

        public void SetSetup(BotSetup e)
        {
            _stupId = e;
        }

        public Room Rooma()
        {
            return _rooma;
        }

        public void SetRooma(Room e)
        {
            _rooma = e;
        }

        public WorkerType Type()
        {
            return WorkerType.Plugin;
        }

        public ConcurrentDictionary<int, Room> Roomas()
        {
            return _roomas;
        }

        public void SetRoomas(ConcurrentDictionary<int, Room> e)
        {
            _roomas = e;
        }

        public string PluginTag()
        {
            return _pluginTag;
        }

        public void SetPluginTag(string e)
        {
            _pluginTag = e;
        }

        public bool IgnoreWorkers()
        {
            return true;
        }

        public bool Blocking()
        {
            return false;
        }

        public bool DVSC()
        {
            return _dvsc;
        }

        public void SetDVSC(bool e)
        {
            _dvsc = e;
        }

        public string DVSCMessage()
        {
            return _dvscMessage;
        }

        public void SetDVSCMessage(string e)
        {
            _dvscMessage = e;
        }

        /// <summary>
        /// The first parameter is skipped and the second becomes the tag. A blank or whitespace tag
        /// turns off the tag check in Handle.
        /// </summary>
        public void Init(ParameterReader e)
        {
            e.SkipValue();
            SetPluginTag((string)e.NextValue());
        }

        public bool Handle(params object[] Params)
        {
            PluginMessage packet;
            ICollection<IWorker> children;
            IWorker selected;

            ((WorkerManager)Setup().Workers()).SetRoom(Rooma());

            // Params[0] must be a PluginMessage, or this cast throws.
            packet = (PluginMessage)Params[0];
            // With tag "a", a packet tagged "b" returns false before any worker runs.
            if (!string.IsNullOrWhiteSpace(PluginTag()) && packet.Tag() != PluginTag())
            {
                return false;
            }

            // If a leading worker returns false, Handle returns false and no child is reached.
            foreach (IWorker worker in Setup().Workers().LeadingWorkers(this))
            {
                if (!worker.Handle(packet))
                {
                    return false;
                }

                ((WorkerManager)Setup().Workers()).SetRoom(worker.Rooma());
            }

            children = ((WorkerManager)Setup().Workers()).ChildWorkers(this);
            selected = Setup().Workers().SelectWorker(this, children);
            // A selected child's result is returned as it is, and the other children are skipped.
            if (selected != null)
            {
                return selected.Handle(packet);
            }

            foreach (IWorker worker in children)
            {
                if (!worker.Handle(packet))
                {
                    return false;
                }

                ((WorkerManager)Setup().Workers()).SetRoom(worker.Rooma());
            }

            // This is also reached when there are no leading workers and no children.
            return true;
        }
    }
}
