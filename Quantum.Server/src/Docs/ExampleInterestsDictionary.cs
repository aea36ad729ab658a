/*
 * Returns every interest from a fresh snapshot of ExampleData.Transactor as a dictionary keyed
 * like the snapshot. Each value is mapped to a client Interest, with Complete, Due and Estimate
 * taken from CorrelatedEntity.
 */
using Quantum.Server.Api.Client;
using System.Linq;
using System.Threading.Tasks;

namespace Quantum.Server.Docs
{
    public class ExampleInterestsDictionary
        : IProvideExamples
    {
        public async Task<object> GetExamplesAsync()
        {
            var snapshot = await ExampleData.Transactor.SnapshotAsync().ConfigureAwait(false);

            return snapshot.Interests.ToDictionary(kv => kv.Key, kv => new Interest
            {
                Complete = kv.Value.CorrelatedEntity.Complete,
                Due = kv.Value.CorrelatedEntity.Due,
                Estimate = kv.Value.CorrelatedEntity.Estimate,
                ItemId = kv.Value.ItemId,
                PersonId = kv.Value.PersonId
            });
        }
    }
}
