/*
 * Declares a delegate that maps one BigInteger to another BigInteger.
 */
namespace Quantum.Encryption
{
	public delegate BigInteger BigIntegerTransform(BigInteger m);
}
