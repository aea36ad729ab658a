using System.Threading.Tasks;

namespace Quantum.Server.Docs
{
	/// <summary>
	/// Supplies the example payload that ExamplesOperationFilter puts into the API documentation
	/// for the types a SwaggerExampleAttribute names.
	/// </summary>
	public interface IProvideExamples
	{
		Task<object> GetExamplesAsync();
	}
}
