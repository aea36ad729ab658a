namespace Quantum.Moderation
{
    /// <summary>
    /// What a ban applies to; stored as "user", "ip" or "machine" (BanTypeUtility).
    /// </summary>
    public enum BanType
    {
        User,
        Ip,
        Machine
    }

    /// <summary>
    /// A moderator's action; stored under the text codes of ModerationActionTypeUtility.
    /// </summary>
    public enum ModerationActionType
    {
        Alert,
        Kick,
        Mute,
        Ban,
        TradeBan
    }
}
