namespace ACFGPEDPIGDJAGNIJHIEBJNLBIBIAFKPPGJA
{
    /// <summary>
    /// A user's standing in one achievement (UserAchievement): the level reached and the progress
    /// made; the user keeps them by achievement code.
    /// </summary>
    public class GFMNFBKCDCKHKLEBADBBICOGHCGNMPEOKAJN
    {
        public int AICKFDCPADNMDCLCAPDOMJKCGPMPPNHLPGNC;
        public int PLOFCBCCNLBFFMCAGPNMEMPILMGJLMKDJDBD;
    }
}
