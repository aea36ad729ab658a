namespace ACFGPEDPIGDJAGNIJHIEBJNLBIBIAFKPPGJA
{
    /// <summary>
    /// One level of an achievement (AchievementLevel): its number, the progress it requires and
    /// the two rewards the achievement lists send with it.
    /// </summary>
    public class DJMCAOJDJCHMONJCHLNEJGBIEJGFGHEOBGDH
    {
        public int AICKFDCPADNMDCLCAPDOMJKCGPMPPNHLPGNC;
        public int CEDAGNMBDGBNGIFADDELNHEBCJBHMPDLHFLM;
        public int OEAFINJOPPDKBNIJIJKNHGELAHMKJPDMIIFM;
        public int HKKCJECNONNNFJFKLJKKADFNAAIJFOEKCLBC;
    }
}
