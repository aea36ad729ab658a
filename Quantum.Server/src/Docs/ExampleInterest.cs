/*
 * Returns one example Interest taken from the first interest in a fresh snapshot of
 * ExampleData.Transactor. It copies Complete, Due and Estimate from CorrelatedEntity, and ItemId
 * and PersonId from the entry.
 */
using Quantum.Server.Api.Client;
using System.Linq;
using System.Threading.Tasks;

namespace Quantum.Server.Docs
{
    public class ExampleInterest
        : IProvideExamples
    {
        public async Task<object> GetExamplesAsync()
        {
            var example = from o in (await ExampleData.Transactor.SnapshotAsync().ConfigureAwait(false)).Interests
                          select o.Value;

            // First throws InvalidOperationException when the snapshot holds no interests.
            var first = example.First();
            return new Quantum.Server.Api.Client.Interest
            {
                Complete = first.CorrelatedEntity.Complete,
                Due = first.CorrelatedEntity.Due,
                Estimate = first.CorrelatedEntity.Estimate,
                ItemId = first.ItemId,
                PersonId = first.PersonId
            };
        }
    }
}
