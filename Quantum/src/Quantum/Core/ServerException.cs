/*
 * Exception type that passes its message to the base Exception and, on every construction, also
 * runs InitializeRuntime before the constructor returns.
 */
using System;
using System.Runtime.CompilerServices;

namespace Quantum.Core
{
	public class ServerException : Exception
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ServerException(string e) : base(e)
		{
			// Runs after the base constructor has stored the message, so the message is already
			// set.
			InitializeRuntime();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void InitializeRuntime()
		{
			JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool ReturnsTrue()
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool ReturnsFalse()
		{
			return false;
		}
	}
}
