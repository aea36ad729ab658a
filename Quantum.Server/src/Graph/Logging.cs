namespace Quantum.Server.Graph
{
	/// <summary>
	/// Builds the parameter objects the controllers hand to the host's API invocation log.
	/// </summary>
	internal static class Logging
	{
		/// <summary>
		/// The log writes each property of a parameter object; here the one property holds the
		/// parameters in order.
		/// </summary>
		public static ParameterSet CreateParameterSet(params object[] parameters) => new ParameterSet(parameters);

		internal class ParameterSet
		{
			public ParameterSet(object[] parameters)
			{
				Parameters = parameters;
			}

			public object[] Parameters { get; }
		}
	}
}
