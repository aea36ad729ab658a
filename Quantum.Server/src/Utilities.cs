using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace Quantum.Server
{
	/// <summary>
	/// Small helpers shared by the host, the hub, the controllers and the transactors.
	/// </summary>
	public static class Utilities
	{
		/// <summary>
		/// The serializer SignalR uses for hub payloads and ToJson uses for log entries; created on
		/// first use.
		/// </summary>
		public static Lazy<JsonSerializer> DefaultJsonSerializer { get; } = new Lazy<JsonSerializer>(() => JsonSerializer.Create(new JsonSerializerSettings {
			DateTimeZoneHandling = DateTimeZoneHandling.Utc
		}));

		/// <summary>
		/// The name a method is logged under: its name without the "Async" suffix, so
		/// "ApplyChangesAsync" logs as "ApplyChanges". Without an argument, the calling method's.
		/// </summary>
		public static string GetMethodName([CallerMemberName] string methodName = null)
			=> methodName != null && methodName.EndsWith("Async", StringComparison.Ordinal) ? methodName.Substring(0, methodName.Length - "Async".Length) : methodName;

		/// <summary>
		/// Awaits every task together; the results keep the order of the tasks.
		/// </summary>
		public static Task<T[]> WhenAll<T>(IEnumerable<Task<T>> tasks) => Task.WhenAll(tasks);

		public static Task WhenAll(IEnumerable<Task> tasks) => Task.WhenAll(tasks);

		/// <summary>
		/// A sequence of just the given items.
		/// </summary>
		public static IEnumerable<T> CreateEnumerable<T>(params T[] items) => items;
	}

	/// <summary>
	/// Extension methods over sequences with asynchronous selectors and predicates, and JSON
	/// rendering for logs.
	/// </summary>
	public static class ServerExtensions
	{
		/// <summary>
		/// Renders the value as JSON through Utilities.DefaultJsonSerializer; null renders as "null".
		/// </summary>
		public static string ToJson(this object value)
		{
			using (var writer = new System.IO.StringWriter())
			{
				Utilities.DefaultJsonSerializer.Value.Serialize(writer, value);
				return writer.ToString();
			}
		}

		/// <summary>
		/// Runs the selector on each element in turn, awaiting each before the next starts.
		/// </summary>
		public static async Task<IEnumerable<TResult>> SelectAsync<TSource, TResult>(this IEnumerable<TSource> source, Func<TSource, Task<TResult>> selector)
		{
			var results = new List<TResult>();

			foreach (var item in source)
				results.Add(await selector(item).ConfigureAwait(false));

			return results;
		}

		/// <summary>
		/// Keeps the elements the predicate accepts, testing them one at a time in order.
		/// </summary>
		public static async Task<IEnumerable<TSource>> WhereAsync<TSource>(this IEnumerable<TSource> source, Func<TSource, Task<bool>> predicate)
		{
			var results = new List<TSource>();

			foreach (var item in source)
				if (await predicate(item).ConfigureAwait(false))
					results.Add(item);

			return results;
		}

		/// <summary>
		/// The first element the predicate accepts, testing them one at a time in order; default
		/// when none does.
		/// </summary>
		public static async Task<TSource> FirstOrDefaultAsync<TSource>(this IEnumerable<TSource> source, Func<TSource, Task<bool>> predicate)
		{
			foreach (var item in source)
				if (await predicate(item).ConfigureAwait(false))
					return item;

			return default(TSource);
		}
	}
}
