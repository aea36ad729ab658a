namespace NJGKMHFDANBDHBJGBMIDCAHGMOPHMHMFAIGH
{
    /// <summary>
    /// A chat command a player types in a room as :name. The command manager (EOPPAKFN…) keeps it
    /// under the name it gives, which is also the permission that lets a player use it.
    /// </summary>
    public interface BPNIEIJIJNDDNAGOBPHMIKACGFDLECECDJHL
    {
        /// <summary>The command's name and permission, e.g. "command_sit".</summary>
        string GGPFBODDOJOPABDCHJIGNILCOBCPAHMJNBFF();

        /// <summary>The parameters it takes, as shown to players.</summary>
        string JLMBIKDFIKFBLCAGPAMALBKDKNOBGDIIOGFD();

        /// <summary>What it does, as shown to players.</summary>
        string GMAEFIJLJGLPKMAOGMMDBJGDMFFOGJIOLFID();

        /// <summary>Runs the command; parameters[0] is the command word, the player's words follow.</summary>
        void EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN(KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN session, FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP room, string[] parameters);
    }
}
