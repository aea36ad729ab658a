using System.Net.Http;

namespace Quantum.Server.Api.Client
{
    /// <summary>
    /// Base of the API's proxy parts; each part sends its requests through the shared HttpClient,
    /// whose BaseAddress points at the server.
    /// </summary>
    public abstract class ProxyPartBase
    {
        /// <summary>
        /// Constructor for the <see cref="ProxyPartBase"/> class.
        /// </summary>
        /// <param name="client">The HttpClient the requests are sent through.</param>
        protected ProxyPartBase(HttpClient client)
        {
            Client = client;
        }

        /// <summary>
        /// The HttpClient the requests are sent through.
        /// </summary>
        protected HttpClient Client { get; }
    }
}
