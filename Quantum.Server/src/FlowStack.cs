using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Nito.AsyncEx;

namespace Quantum.Server
{
	/// <summary>
	/// The locks of one flow stack: the tree of transactors under one team's core. The stability
	/// lock is shared and the alteration lock exclusive over the tree's structure (transactors
	/// connecting and disconnecting); the data locks are shared and exclusive over the data the
	/// transactors hold. A flow (one logical call chain, followed through its awaits) that already
	/// holds a lock of a pair runs further requests for that pair at once, so nested calls within
	/// one flow never wait on the flow itself; an exclusive request inside a shared hold runs under
	/// the shared hold.
	/// </summary>
	public sealed class FlowStack
	{
		private enum Hold
		{
			None,
			Shared,
			Exclusive
		}

		private readonly AsyncReaderWriterLock StructureLock = new AsyncReaderWriterLock();
		private readonly AsyncLocal<Hold> StructureHold = new AsyncLocal<Hold>();
		private readonly AsyncReaderWriterLock DataLock = new AsyncReaderWriterLock();
		private readonly AsyncLocal<Hold> DataHold = new AsyncLocal<Hold>();

		public Task<T> StabilityLockAsync<T>(Func<Task<T>> action) => RunAsync(StructureLock, StructureHold, false, action);

		public Task<T> AlterationLockAsync<T>(Func<Task<T>> action) => RunAsync(StructureLock, StructureHold, true, action);

		public Task<T> ReadLockDataAsync<T>(Func<Task<T>> action) => RunAsync(DataLock, DataHold, false, action);

		public Task<T> WriteLockDataAsync<T>(Func<Task<T>> action) => RunAsync(DataLock, DataHold, true, action);

		private static async Task<T> RunAsync<T>(AsyncReaderWriterLock rwLock, AsyncLocal<Hold> hold, bool exclusive, Func<Task<T>> action)
		{
			if (hold.Value != Hold.None)
				return await action().ConfigureAwait(false);

			using (exclusive ? await rwLock.WriterLockAsync().ConfigureAwait(false) : await rwLock.ReaderLockAsync().ConfigureAwait(false))
			{
				// Set inside this async method, the hold is seen by everything the action awaits
				// and is gone again for the caller once this method returns.
				hold.Value = exclusive ? Hold.Exclusive : Hold.Shared;

				return await action().ConfigureAwait(false);
			}
		}

		internal static async Task<bool> Done(Func<Task> action)
		{
			await action().ConfigureAwait(false);
			return true;
		}

		/// <summary>
		/// The flow stack a transactor belongs to: that of the core at the root of its tree.
		/// </summary>
		internal static FlowStack Of(Quantum.Transport.Transactor transactor)
		{
			var node = transactor;

			while (node != null && !(node is Core))
				node = node.Registrar;

			if (node == null)
				throw new TransactorDisconnectedException();

			return ((Core)node).FlowStack;
		}

		/// <summary>
		/// The nearest registrar up the tree that is a T and matches the predicate; null, or with
		/// throwIfNotFound a TransactorNotFoundException, when there is none.
		/// </summary>
		internal static T FindRegistrar<T>(Quantum.Transport.Transactor transactor, Func<T, bool> predicate, bool throwIfNotFound) where T : Quantum.Transport.Transactor
		{
			var node = transactor.Registrar;

			while (node != null && !(node is T t && (predicate == null || predicate(t))))
				node = node.Registrar;

			if (node == null && throwIfNotFound)
				throw new TransactorNotFoundException<T>();

			return (T)node;
		}

		/// <summary>
		/// The transactors registered with a transactor, directly or through others, that are Ts and
		/// match the predicate; each registrant comes before those registered with it.
		/// </summary>
		internal static async Task<IReadOnlyList<T>> FindRegistrantsAsync<T>(Quantum.Transport.Transactor transactor, Func<T, bool> predicate) where T : Quantum.Transport.Transactor
		{
			var registrants = new List<T>();

			foreach (var registrant in await transactor.GetRegistrantsAsync<Quantum.Transport.Transactor>().ConfigureAwait(false))
			{
				if (registrant is T t && (predicate == null || predicate(t)))
					registrants.Add(t);

				registrants.AddRange(await FindRegistrantsAsync(registrant, predicate).ConfigureAwait(false));
			}

			return registrants;
		}

		internal static async Task<T> FindRegistrantAsync<T>(Quantum.Transport.Transactor transactor, Func<T, bool> predicate, bool throwIfNotFound) where T : Quantum.Transport.Transactor
		{
			var registrant = (await FindRegistrantsAsync(transactor, predicate).ConfigureAwait(false)).FirstOrDefault();

			if (registrant == null && throwIfNotFound)
				throw new TransactorNotFoundException<T>();

			return registrant;
		}
	}
}
