/*
 * Describes a disposable, cloneable buffer that takes byte arrays written at a given offset.
 */
using System;

namespace Quantum.Buffers
{
	public interface IByteBuffer : IDisposable, ICloneable
	{
		void Write(int offset, byte[] data);
	}
}
