namespace Quantum.Server.Api.Client
{
    /// <summary>
    /// Object representing a team's user; a null member is left unchanged when posted.
    /// </summary>
    public class User
    {
        public bool? IsAdmin { get; set; }
        public bool? IsEnabled { get; set; }
        public string Login { get; set; }
        public string Name { get; set; }
        public string Password { get; set; }
    }
}
