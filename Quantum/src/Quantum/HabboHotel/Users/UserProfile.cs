namespace Quantum.HabboHotel.Users
{
    /// <summary>
    /// The profile of the web's current host (declared nowhere; written from its caller, the host
    /// status web event HostStatusEvent): whether it is public, the host's name and look.
    /// </summary>
    public class UserProfile
    {
        public bool IsPublic;
        public string Username;
        public string Look;

        public string GetUsername() => Username;
    }
}
