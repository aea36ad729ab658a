/*
 * Declares a chat command that exposes its required permission, parameter text and description,
 * and executes with a session, a room and parameter strings.
 */
namespace Quantum.Commands
{
	public interface IChatCommand
	{
		string PermissionRequired { get; }

		string Parameters { get; }

		string Description { get; }

		void Execute(KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN session, FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP room, string[] parameters);
	}
}
