/*
 * Shared server helpers: one builds an API proxy, and two overloads run work on the thread pool so
 * that any exception is logged through the current host instead of escaping the worker thread.
 */
using Photon.Web.Api.Client;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Quantum.Server
{
    internal class ServerUtilities
    {
        /// <summary>
        /// Each call builds a new proxy; nothing is cached between calls.
        /// </summary>
        public static Proxy GetValdenoApi() => new Proxy(new Uri("https://api.valdeno.com/"));

        public static void OnThreadPool(Action action)
            => ThreadPool.QueueUserWorkItem(_ =>
            {
                try
                {
                    action();
                }
                catch (Exception ex)
                {
                    Host.Current.LogUnhandledException(ex, LoggingLevel.Minimal);
                }
            });

        /// <summary>
        /// The lambda given to QueueUserWorkItem is async void, so the try block here is the only
        /// place where a faulted task from asyncAction is caught and logged.
        /// </summary>
        public static void OnThreadPool(Func<Task> asyncAction)
            => ThreadPool.QueueUserWorkItem(async _ =>
            {
                try
                {
                    await asyncAction().ConfigureAwait(false);
                }
                catch (Exception ex)
                {
                    Host.Current.LogUnhandledException(ex, LoggingLevel.Minimal);
                }
            });
    }
}
