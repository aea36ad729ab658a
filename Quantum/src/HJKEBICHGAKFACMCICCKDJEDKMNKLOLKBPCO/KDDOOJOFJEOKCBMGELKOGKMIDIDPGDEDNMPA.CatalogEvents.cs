namespace HJKEBICHGAKFACMCICCKDJEDKMNKLOLKBPCO
{
    public sealed partial class KDDOOJOFJEOKCBMGELKOGKMIDIDPGDEDNMPA
    {
        /// <summary>
        /// The web's current host, as the host status web event (HostStatusEvent) reads it
        /// (declared nowhere; nothing sets one, so there is none).
        /// </summary>
        public Quantum.HabboHotel.Users.UserProfile CurrentHost;
    }
}
