using System;
using Newtonsoft.Json;

namespace Quantum.Transport
{
	/// <summary>
	/// Represents an API access grant description
	/// </summary>
	[JsonObject(MemberSerialization.OptIn)]
	public class ApiAccessGrantDescription
	{
		/// <summary>
		/// Gets or sets the API access grant ID
		/// </summary>
		/// <value>GUID</value>
		[JsonProperty("i")]
		public Guid Id { get; set; }

		/// <summary>
		/// The name of the API Grant
		/// </summary>
		[JsonProperty("n")]
		public string Name { get; set; }
	}
}
