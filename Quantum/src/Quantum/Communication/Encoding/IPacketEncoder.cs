/*
 * Declares a contract that turns one packet object into an encoded byte array.
 */
namespace Quantum.Communication.Encoding
{
	public interface IPacketEncoder
	{
		byte[] Encode(JHPKIDNPAFAAGPFLOMDFCMBNPBJBCCHOFIOK.BEHNIANOMOOEPLFPIMAABJAECOJPBPKCAAFB packet);
	}
}
