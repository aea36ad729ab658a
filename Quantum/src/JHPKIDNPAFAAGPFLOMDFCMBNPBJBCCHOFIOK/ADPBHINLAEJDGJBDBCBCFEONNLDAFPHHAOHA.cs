namespace JHPKIDNPAFAAGPFLOMDFCMBNPBJBCCHOFIOK
{
    /// <summary>
    /// A handler of one incoming packet id, run by the packet manager within the sender's session
    /// (the parameters of Quantum.Communication.IPacketEvent).
    /// </summary>
    public interface ADPBHINLAEJDGJBDBCBCFEONNLDAFPHHAOHA
    {
        void EHCMGAMDFDAFIKHHEPBDFGDNDGMGMMMPHECO(KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN session, OKPHMCHCCJOOKFJKLGABHBOKHHPGHJBFANGA.BKBHCHGJOGPMNOPCNMJFAMBGOKEDKCMHPPKM packet);
    }
}
