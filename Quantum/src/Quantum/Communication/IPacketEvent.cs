/*
 * Declares a packet event that parses a packet against the session it is given.
 */
namespace Quantum.Communication
{
	public interface IPacketEvent
	{
		void Parse(KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN session, OKPHMCHCCJOOKFJKLGABHBOKHHPGHJBFANGA.BKBHCHGJOGPMNOPCNMJFAMBGOKEDKCMHPPKM packet);
	}
}
