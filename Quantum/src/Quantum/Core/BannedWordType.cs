namespace Quantum.Core
{
    /// <summary>
    /// What a banned word brings on its speaker, from the mildest.
    /// </summary>
    public enum BannedWordType
    {
        Warn,
        Mute,
        Kick,
        Ban
    }
}
