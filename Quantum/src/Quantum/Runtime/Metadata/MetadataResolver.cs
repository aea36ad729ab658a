/*
 * Resolves metadata tokens into runtime type and field handles against the first module of the
 * assembly that defines this class. Every method is marked NoInlining, so each stays a separate
 * call.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace Quantum.Runtime.Metadata
{
	internal partial class MetadataResolver
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static RuntimeTypeHandle ResolveTypeHandle(int token)
		{
			return MetadataResolver.MainModuleHandle.ResolveTypeHandle(token);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static RuntimeFieldHandle ResolveFieldHandle(int token)
		{
			return MetadataResolver.MainModuleHandle.ResolveFieldHandle(token);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public MetadataResolver()
		{
			AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(this);
		}

		/// <summary>
		/// Computed once at type initialization from GetModules()[0]; both resolve methods use it,
		/// so their tokens must belong to that module.
		/// </summary>
		internal static ModuleHandle MainModuleHandle = MetadataResolver.GetModuleHandle(typeof(MetadataResolver).Assembly.GetModules()[0]);

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool AlwaysTrue()
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool AlwaysFalse()
		{
			return false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static ModuleHandle GetModuleHandle(object e)
		{
			// The cast throws InvalidCastException if e is not a Module.
			Module module = (Module)e;
			return module.ModuleHandle;
		}
	}
}
