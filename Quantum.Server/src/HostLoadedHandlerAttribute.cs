/*
 * Lets an assembly carry several of these attributes, each storing one Type.
 */
using System;

namespace Quantum.Server
{
	[AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
	public class HostLoadedHandlerAttribute : Attribute
	{
		public Type Type { get; }

		public HostLoadedHandlerAttribute(Type type)
		{
			Type = type;
		}
	}
}
