using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Quantum.Server
{
	/// <summary>
	/// A server-side transactor (person, paired client, client session): a node of a team's flow
	/// stack, with the stack's locks and registrar and registrant look-ups that can insist on a
	/// match.
	/// </summary>
	public abstract class Transactor : Quantum.Transport.Transactor
	{
		public Task StabilityLockFlowStackAsync(Func<Task> action) => FlowStack.Of(this).StabilityLockAsync(() => FlowStack.Done(action));

		public Task<T> StabilityLockFlowStackAsync<T>(Func<Task<T>> action) => FlowStack.Of(this).StabilityLockAsync(action);

		public Task AlterationLockFlowStackAsync(Func<Task> action) => FlowStack.Of(this).AlterationLockAsync(() => FlowStack.Done(action));

		public Task<T> AlterationLockFlowStackAsync<T>(Func<Task<T>> action) => FlowStack.Of(this).AlterationLockAsync(action);

		public Task ReadLockDataAsync(Func<Task> action) => FlowStack.Of(this).ReadLockDataAsync(() => FlowStack.Done(action));

		public Task<T> ReadLockDataAsync<T>(Func<Task<T>> action) => FlowStack.Of(this).ReadLockDataAsync(action);

		public Task WriteLockDataAsync(Func<Task> action) => FlowStack.Of(this).WriteLockDataAsync(() => FlowStack.Done(action));

		public Task<T> WriteLockDataAsync<T>(Func<Task<T>> action) => FlowStack.Of(this).WriteLockDataAsync(action);

		public Task<T> GetRegistrarAsync<T>(Func<T, bool> predicate, bool throwIfNotFound = false) where T : Quantum.Transport.Transactor
			=> Task.FromResult(FlowStack.FindRegistrar(this, predicate, throwIfNotFound));

		public Task<T> GetRegistrantAsync<T>(Func<T, bool> predicate, bool throwIfNotFound) where T : Quantum.Transport.Transactor
			=> FlowStack.FindRegistrantAsync(this, predicate, throwIfNotFound);

		/// <summary>
		/// Registrants are looked for down the whole tree below this transactor, so a team finds
		/// its people's client sessions.
		/// </summary>
		public new Task<IReadOnlyList<T>> GetRegistrantsAsync<T>(Func<T, bool> predicate = null) where T : Quantum.Transport.Transactor
			=> FlowStack.FindRegistrantsAsync(this, predicate);

		public new Task<T> GetRegistrantAsync<T>(Func<T, bool> predicate = null) where T : Quantum.Transport.Transactor
			=> FlowStack.FindRegistrantAsync(this, predicate, false);

		public new async Task<bool> HasRegistrantAsync<T>(Func<T, bool> predicate = null) where T : Quantum.Transport.Transactor
			=> (await FlowStack.FindRegistrantsAsync(this, predicate).ConfigureAwait(false)).Count > 0;
	}

	/// <summary>
	/// The root of a team's flow stack on the server: it holds the team's frame and the stack's
	/// locks.
	/// </summary>
	public class Core : Quantum.Transport.Core
	{
		/// <summary>
		/// A stateless core keeps no state of its own beyond the frame it holds; its state is
		/// loaded from and committed to the backing store.
		/// </summary>
		public Core(bool isStateless = false)
		{
			IsStateless = isStateless;
		}

		public bool IsStateless { get; }

		internal FlowStack FlowStack { get; } = new FlowStack();

		public Task StabilityLockFlowStackAsync(Func<Task> action) => FlowStack.StabilityLockAsync(() => FlowStack.Done(action));

		public Task<T> StabilityLockFlowStackAsync<T>(Func<Task<T>> action) => FlowStack.StabilityLockAsync(action);

		public Task AlterationLockFlowStackAsync(Func<Task> action) => FlowStack.AlterationLockAsync(() => FlowStack.Done(action));

		public Task<T> AlterationLockFlowStackAsync<T>(Func<Task<T>> action) => FlowStack.AlterationLockAsync(action);

		public Task ReadLockDataAsync(Func<Task> action) => FlowStack.ReadLockDataAsync(() => FlowStack.Done(action));

		public Task<T> ReadLockDataAsync<T>(Func<Task<T>> action) => FlowStack.ReadLockDataAsync(action);

		public Task WriteLockDataAsync(Func<Task> action) => FlowStack.WriteLockDataAsync(() => FlowStack.Done(action));

		public Task<T> WriteLockDataAsync<T>(Func<Task<T>> action) => FlowStack.WriteLockDataAsync(action);

		public Task<T> GetRegistrantAsync<T>(Func<T, bool> predicate, bool throwIfNotFound) where T : Quantum.Transport.Transactor
			=> FlowStack.FindRegistrantAsync(this, predicate, throwIfNotFound);

		/// <summary>
		/// Registrants are looked for down the whole tree below this transactor, so a team finds
		/// its people's client sessions.
		/// </summary>
		public new Task<IReadOnlyList<T>> GetRegistrantsAsync<T>(Func<T, bool> predicate = null) where T : Quantum.Transport.Transactor
			=> FlowStack.FindRegistrantsAsync(this, predicate);

		public new Task<T> GetRegistrantAsync<T>(Func<T, bool> predicate = null) where T : Quantum.Transport.Transactor
			=> FlowStack.FindRegistrantAsync(this, predicate, false);

		public new async Task<bool> HasRegistrantAsync<T>(Func<T, bool> predicate = null) where T : Quantum.Transport.Transactor
			=> (await FlowStack.FindRegistrantsAsync(this, predicate).ConfigureAwait(false)).Count > 0;
	}
}
