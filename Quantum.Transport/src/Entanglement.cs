using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Quantum.Transport
{
    /// <summary>
    /// A timer as the transactors use it: re-armed with Change and stopped by Dispose.
    /// </summary>
    public interface ITimer : IDisposable
    {
        bool Change(int dueTime, int period);

        bool Change(TimeSpan dueTime, TimeSpan period);
    }

    /// <summary>
    /// Factories the transactors create their platform services through; each may be replaced,
    /// for instance by tests that need to drive time themselves.
    /// </summary>
    public static class Entanglement
    {
        /// <summary>
        /// Creates a started timer that calls the callback with the state after dueTime and then
        /// every period (a period of -1 ms fires once).
        /// </summary>
        public static Func<TimerCallback, object, TimeSpan, TimeSpan, ITimer> TimerTimeSpanConstructor { get; set; } =
            (callback, state, dueTime, period) => new ThreadingTimer(callback, state, dueTime, period);

        private sealed class ThreadingTimer : ITimer
        {
            private readonly Timer Timer;

            public ThreadingTimer(TimerCallback callback, object state, TimeSpan dueTime, TimeSpan period)
            {
                this.Timer = new Timer(callback, state, dueTime, period);
            }

            public bool Change(int dueTime, int period) => this.Timer.Change(dueTime, period);

            public bool Change(TimeSpan dueTime, TimeSpan period) => this.Timer.Change(dueTime, period);

            public void Dispose() => this.Timer.Dispose();
        }
    }

    /// <summary>
    /// Runs an action on a value when disposed, once.
    /// </summary>
    public sealed class DisposableValueAction<T> : IDisposable
    {
        private Action<T> Action;

        public DisposableValueAction(Action<T> action, T value = default(T))
        {
            this.Action = action;
            this.Value = value;
        }

        public T Value { get; }

        public void Dispose() => Interlocked.Exchange(ref this.Action, null)?.Invoke(this.Value);
    }

    /// <summary>
    /// A task scheduler that runs every task queued to it on one dedicated thread, in order.
    /// </summary>
    public sealed class SingleThreadTaskScheduler : TaskScheduler, IDisposable
    {
        private readonly BlockingCollection<Task> Tasks = new BlockingCollection<Task>();
        private readonly Thread Thread;

        public SingleThreadTaskScheduler(ApartmentState apartmentState = ApartmentState.MTA)
        {
            this.Thread = new Thread(() =>
            {
                foreach (var task in this.Tasks.GetConsumingEnumerable()) this.TryExecuteTask(task);
            }) { IsBackground = true };
            if (apartmentState != ApartmentState.MTA) this.Thread.SetApartmentState(apartmentState);
            this.Thread.Start();
        }

        public override int MaximumConcurrencyLevel => 1;

        protected override void QueueTask(Task task) => this.Tasks.Add(task);

        protected override bool TryExecuteTaskInline(Task task, bool taskWasPreviouslyQueued) =>
            Thread.CurrentThread == this.Thread && this.TryExecuteTask(task);

        protected override IEnumerable<Task> GetScheduledTasks() => this.Tasks.ToArray();

        public void Dispose() => this.Tasks.CompleteAdding();
    }
}
