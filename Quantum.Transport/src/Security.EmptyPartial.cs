using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using Microsoft.AspNet.SignalR.Client;
using Nito.AsyncEx;

namespace Quantum.Transport
{
	public static partial class Security
	{
	}
}
