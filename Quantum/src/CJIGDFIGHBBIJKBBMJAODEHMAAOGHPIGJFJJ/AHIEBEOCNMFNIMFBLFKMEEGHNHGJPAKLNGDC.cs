namespace CJIGDFIGHBBIJKBBMJAODEHMAAOGHPIGJFJJ
{
    /// <summary>
    /// The moderation (the game's module 05): the tickets users and the system raise, kept in
    /// moderation_tickets, which moderators pick, release and close (its members, which take the user,
    /// are in its .User piece).
    /// </summary>
    public partial class AHIEBEOCNMFNIMFBLFKMEEGHNHGJPAKLNGDC
    {
    }
}
