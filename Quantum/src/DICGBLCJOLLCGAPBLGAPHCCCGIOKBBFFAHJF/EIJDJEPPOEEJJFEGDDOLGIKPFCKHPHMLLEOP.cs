namespace DICGBLCJOLLCGAPBLGAPHCCCGIOKBBFFAHJF
{
    /// <summary>
    /// A user's score in a ranking, and whether it won the week.
    /// </summary>
    public class EIJDJEPPOEEJJFEGDDOLGIKPFCKHPHMLLEOP
    {
        public readonly int LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO;
        public int JBBIMDILKIOJGEKKNKMGEPDKICLMIJLEGODC;
        public bool HCBHJEOGPPFOIEFIHENEDAONNOGMCENPAFEP;

        public EIJDJEPPOEEJJFEGDDOLGIKPFCKHPHMLLEOP(int userId, int score, bool winner)
        {
            LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO = userId;
            JBBIMDILKIOJGEKKNKMGEPDKICLMIJLEGODC = score;
            HCBHJEOGPPFOIEFIHENEDAONNOGMCENPAFEP = winner;
        }
    }
}
