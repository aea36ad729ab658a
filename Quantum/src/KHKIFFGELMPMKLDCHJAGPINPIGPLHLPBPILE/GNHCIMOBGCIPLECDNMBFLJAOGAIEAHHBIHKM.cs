namespace KHKIFFGELMPMKLDCHJAGPINPIGPLHLPBPILE
{
    /// <summary>
    /// What a landing view entry is (its row's name): an item reset or enable the widget applies,
    /// a countdown (2: start time and item), a badge reward (3), a community goal (4), an event
    /// countdown, the timed campaign (MY: end time, state, name) and the goal with a required
    /// amount and reward item (MZ). The numbers are the ones its callers ask for by number.
    /// </summary>
    public enum GNHCIMOBGCIPLECDNMBFLJAOGAIEAHHBIHKM
    {
        ResetItem,
        EnableItem,
        Countdown,
        Reward,
        CommunityGoal,
        EventCountdown,
        MY,
        MZ
    }

    /// <summary>
    /// Where a community goal stands.
    /// </summary>
    public enum MILGIBGDLIBACCFGKCMECPAGHKJKPOOAJEME
    {
        Running,
        Completed
    }
}
